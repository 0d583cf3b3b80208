using Sage.AOF;

namespace Sage.Business.CRE.Payroll
{
    public class PRAgentFactory : IAgentFactory
    {
        #region Fields
        /// <summary>
        /// defaultAgentFactory for PR agents
        /// </summary>
        private ReflectionAgentFactory _factory = new ReflectionAgentFactory();
        #endregion

        #region Constructor
        ///<summary>
        /// Constructor
        ///</summary>
        public PRAgentFactory()
        {
        }
        #endregion

        #region IAgentFactory Members

        /// <summary>
        /// Gets an agent based on an agent id
        /// </summary>
        /// <param name="agentId">The id of the agent to get</param>
        /// <returns>An agent</returns>
        public IAgent GetAgent(string agentId)
        {
            return _factory.GetAgent(agentId);
        }

        #endregion
    }
}
