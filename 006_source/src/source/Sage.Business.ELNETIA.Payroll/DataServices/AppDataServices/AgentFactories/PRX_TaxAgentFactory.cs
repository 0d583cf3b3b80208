using Sage.AOF;
using Sage.Business.CRE.Payroll.Agents;
using Sage.ELNETIA.Payroll.Public;
using Sage.Data.AOF;
using Sage.Data.MetaData;
namespace Sage.Business.CRE.Payroll.AgentFactories
{
    /// <summary>
    /// Payroll agent factory for PRX Tax services.
    /// </summary>
    public class PRX_TaxAgentFactory : PRBaseAgentFactory
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>No operation constructor</remarks>
        public PRX_TaxAgentFactory()
            : base()
        {
        }

        #endregion Constructors

        #region PRX Tax Commands

        /// <summary>
        /// PRTaxByTaxID_GetCommand
        /// </summary>
        [AgentId("GetPRXTaxByTaxID")]
        public IAgent PRTaxByTaxID_GetCommand()
        {
            return NewGetDataAgent("GetTaxByTaxID", "PRTax");
        }
        
        #endregion PRX Tax Commands
    }
}
