using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Sage.AOF
{
    /// <summary>
    /// A unit of work that a service runs on a working set.
    /// </summary>
    public interface IAgent
    {
        void Activate(WorkingSet workingSet);
    }

    /// <summary>
    /// Hands out the agent registered under a job id.
    /// </summary>
    public interface IAgentFactory
    {
        IAgent GetAgent(string agentId);
    }

    /// <summary>
    /// The base of the framework's agents: keeps the working set it was activated on and runs <see cref="OnActivate"/>.
    /// </summary>
    public abstract class Agent : IAgent, IDisposable
    {
        /// <summary>
        /// The working set of the current activation.
        /// </summary>
        protected WorkingSet workingSet;

        public string InstanceName { get; set; }

        public void Activate(WorkingSet workingSet)
        {
            this.workingSet = workingSet;
            OnActivate();
        }

        protected virtual void OnActivate()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// Runs its sub agents in the order they were added, on the same working set.
    /// </summary>
    public class CompositeAgent : Agent
    {
        private readonly ArrayList _subAgents = new ArrayList();

        public IList SubAgents
        {
            get { return _subAgents; }
        }

        public void AddAgent(IAgent agent)
        {
            _subAgents.Add(agent);
        }

        protected override void OnActivate()
        {
            foreach (IAgent agent in _subAgents)
            {
                agent.Activate(workingSet);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (IDisposable agent in _subAgents.OfType<IDisposable>())
                {
                    agent.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// Marks a factory method that builds the agent of a job id.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AgentIdAttribute : Attribute
    {
        public AgentIdAttribute(string agentId)
        {
            AgentId = agentId;
        }

        public string AgentId { get; private set; }
    }

    /// <summary>
    /// Marks a class whose <see cref="AgentIdAttribute"/> methods build agents.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class AgentFactoryAttribute : Attribute
    {
    }

    /// <summary>
    /// Finds the <see cref="AgentIdAttribute"/> method of a job id among the <see cref="AgentFactoryAttribute"/> classes
    /// of the calling assembly and calls it (static, or on a new instance of its class).
    /// </summary>
    public class ReflectionAgentFactory : IAgentFactory
    {
        private readonly Dictionary<string, System.Reflection.MethodInfo> _methods = new Dictionary<string, System.Reflection.MethodInfo>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReflectionAgentFactory()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetCallingAssembly();
            foreach (Type type in assembly.GetTypes().Where(t => t.IsDefined(typeof(AgentFactoryAttribute), true)))
            {
                foreach (System.Reflection.MethodInfo method in type.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance))
                {
                    foreach (AgentIdAttribute id in method.GetCustomAttributes(typeof(AgentIdAttribute), false))
                    {
                        _methods[id.AgentId] = method;
                    }
                }
            }
        }

        /// <summary>
        /// The agent of a job id, or null for an unknown id.
        /// </summary>
        public IAgent GetAgent(string agentId)
        {
            System.Reflection.MethodInfo method;
            if (!_methods.TryGetValue(agentId, out method))
            {
                return null;
            }
            object factory = method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType, true);
            return (IAgent)method.Invoke(factory, null);
        }
    }
}
