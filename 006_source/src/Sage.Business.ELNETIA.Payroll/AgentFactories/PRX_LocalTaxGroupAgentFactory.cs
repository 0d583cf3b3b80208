/*
 * Exposes one list command, GetPRLocalTaxGroupList, which loads the PRLocalTaxGroup command from
 * CRE_PR_DbCommands into the table named by PRServiceConstants.PRLocalTaxGroupTableName, with no
 * validation agents.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
	using Sage.AOF;
	using Sage.ELNETIA.Payroll.Public;

	/// <summary>
	/// Summary description for PRX_LocalTaxGroupAgentFactory.
	/// </summary>
	public class PRX_LocalTaxGroupAgentFactory : PRBaseAgentFactory
	{
		public PRX_LocalTaxGroupAgentFactory()
			: base()
		{
		}

		[AgentId ("GetPRLocalTaxGroupList")]
		public IAgent PRLocalTaxGroup_GetListCommand()
		{
			return NewGetDataAgent ("CRE_PR_DbCommands", "PRLocalTaxGroup", PRServiceConstants.PRLocalTaxGroupTableName, "");
		}
	}
}
