/*
 * Exposes one list command, GetPRStateTaxGroupList, which loads the PRStateTaxGroup command from
 * CRE_PR_DbCommands into the table named by PRServiceConstants.PRStateTaxGroupTableName, with no
 * validation agents.
 */
namespace Sage.Business.CRE.Payroll.AgentFactories
{
	using Sage.AOF;
	using Sage.ELNETIA.Payroll.Public;

	/// <summary>
	/// Summary description for PRX_StateTaxGroupAgentFactory.
	/// </summary>
	public class PRX_StateTaxGroupAgentFactory : PRBaseAgentFactory
	{
		public PRX_StateTaxGroupAgentFactory() :
			base()
		{
		}

		[AgentId ("GetPRStateTaxGroupList")]
		public IAgent PRStateTaxGroup_GetListCommand()
		{
			return NewGetDataAgent ("CRE_PR_DbCommands", "PRStateTaxGroup", PRServiceConstants.PRStateTaxGroupTableName, "");
		}
	}
}
