using System;
using Sage.AOF;
using System.Reflection;


namespace Sage.Business.CRE.ProjectManagement
{
    /// <summary>
    /// Summary description for PJAgentFactory.
    /// </summary>
    public class PJAgentFactory : IAgentFactory
    {
        ///<summary>
        ///Interface Constructor
        ///</summary>
        public PJAgentFactory()
        {
        }

        /// <summary>
        /// Returns agent corresponding to each action.
        /// </summary>
        public IAgent GetAgent(string agentId)
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            IAgent agent = null;

            // Get the types in the current assembly.
            Type[] types = myAssembly.GetTypes();

            // Loop through each type
            foreach (Type type in types)
            {
                // Loop through each attribute for the type.
                object[] classAttrs = type.GetCustomAttributes(true);
                foreach (object classAttr in classAttrs)
                {
                    if (classAttr is AgentFactoryAttribute)
                    {
                        // Loop through the methods in this type.
                        MethodInfo[] methods = type.GetMethods();
                        foreach (MethodInfo method in methods)
                        {
                            // Loop through attributes of the method
                            object[] methodAttrs = method.GetCustomAttributes(true);
                            foreach (object methodAttr in methodAttrs)
                            {
                                // The agent ID must match AND
                                // the class and method must have the correct
                                // (valid) attribute.
                                if (methodAttr is AgentIdAttribute &&
                                    agentId == ((AgentIdAttribute)methodAttr).AgentId)
                                {
                                    object objInstance;
                                    // the agent ID is a match.
                                    objInstance = (object)myAssembly.CreateInstance(type.FullName);
                                    if (objInstance != null)
                                    {
                                        // Get the agent.
                                        agent = (IAgent)method.Invoke(objInstance, null);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return agent;
        }
    }
}
