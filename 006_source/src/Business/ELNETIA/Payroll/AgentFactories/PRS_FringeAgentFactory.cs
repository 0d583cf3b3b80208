/*
 * Exposes two Fringe ID reads as agents: a list query from "CRE_PR_DbCommands" and a lookup by
 * fringe ID. Both fill a "PRFringeIDs" table, and neither adds validation agents.
 */
using Sage.AOF;
using Sage.Business.AOF;

namespace Sage.Business.CRE.Payroll.AgentFactories
{
    public class PRS_FringeAgentFactory : PRBaseAgentFactory
    {
        public PRS_FringeAgentFactory()
        {
        }

        #region Account ID Agents
        [AgentIdAttribute("PRFringeID_GetListCommand")]
        [System.ComponentModel.Description("Retrieves a list of PR Fringe IDs")]
        public IAgent PRFringeID_GetListCommand()
        {
            // Uses the four-argument form naming the command source explicitly, unlike the
            // two-argument lookup below.
            return NewGetDataAgent("CRE_PR_DbCommands", "GetFringeIDList", "PRFringeIDs", "");
        }
        #endregion

        #region PR Fringe agents
        [AgentIdAttribute("PRFringeID_GetCommand")]
        [System.ComponentModel.Description("")]
        public IAgent PRFringeID_GetCommand()
        {
            return NewGetDataAgent("GetFringeByFringeID", "PRFringeIDs");
        }
        #endregion
    }
}
