namespace Sage.CRE300.AcctgInfrastructure.Interfaces
{
    /// <summary>
    /// We use an abstraction at the application level to display messages to the end user. We would like to use a 
    /// different method for displaying messages depending on where that application is being called. (e.g. On the 
    /// client side of the web server or, when on the server, passing the messages back to the client). This interface
    /// will be passed to the SPSManager as a param to display messages. 
    /// </summary>
    public interface IMessagePresentation
    {
        /// <summary>
        /// This method is capable of presenting a question to the end user for verification before continuing with
        /// an operation.
        /// </summary>
        /// <param name="questionText">Question to show the end user</param>
        /// <returns>TRUE if the question was answered positively, else FALSE</returns>
        bool AskQuestion(string questionText);
    }
}
