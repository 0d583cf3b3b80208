/*
 * Stores the grid, the required columns and the mapping names of the grid's bound columns in the
 * working set under the configured names, then activates each agent of the activation pipeline, in
 * list order, on that same set. Before activating them, it points grid agents without a grid at
 * GridName and validation agents without required columns at RequiredColumnsName, so they find the
 * values just stored. The working set and the grid must be set before Activate is called.
 * Disposing the organizer disposes every agent in the pipeline.
 */
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using Sage.AOF;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.AOF.Design
{
    /// <summary>
    /// Activates a grid's agents in order on one working set that holds the grid (under <see cref="GridName"/>), its required
    /// and control columns and the settings coordinator; disposing it disposes them.
    /// </summary>
    public class GridAgentOrganizer : Component, ISupportInitialize
    {
        private readonly ArrayList _activationPipeline = new ArrayList();
        private readonly StringCollection _requiredColumns = new StringCollection();

        /// <summary>
        /// The working set the agents run on.
        /// </summary>
        public WorkingSet workingSet;

        /// <summary>
        /// Registering with the container means that disposing the container reaches Dispose, and
        /// through it the agents.
        /// </summary>
        public GridAgentOrganizer(IContainer container)
        {
            container.Add(this);
        }

        public IList ActivationPipeline
        {
            get { return _activationPipeline; }
        }

        public StringCollection RequiredColumns
        {
            get { return _requiredColumns; }
        }

        public string BucketName { get; set; }

        public string ControlColumnsName { get; set; }

        public bool DelayActivation { get; set; }

        public GridDataBoundGrid Grid { get; set; }

        public string GridName { get; set; }

        public string RequiredColumnsName { get; set; }

        public string SettingsCoordinatorName { get; set; }

        /// <summary>
        /// The values are stored before any agent runs, because the agents read them from the
        /// working set when they activate.
        /// </summary>
        public void Activate()
        {
            workingSet.SetValue(GridName, Grid);
            workingSet.SetValue(RequiredColumnsName, _requiredColumns);
            // Rebuilt on each call from the grid's current bound columns: columns mapped to
            // "ITEMID" and "QTY" store the collection ["ITEMID", "QTY"].
            StringCollection controlColumns = new StringCollection();
            foreach (GridBoundColumn column in Grid.GridBoundColumns)
            {
                controlColumns.Add(column.MappingName);
            }
            workingSet.SetValue(ControlColumnsName, controlColumns);
            foreach (Agent agent in _activationPipeline)
            {
                GridAgent gridAgent = agent as GridAgent;
                // Only an empty setting is filled, so an agent given its own grid name keeps it.
                if (gridAgent != null && gridAgent.Grid == null)
                {
                    gridAgent.Grid = GridName;
                }
                GridValidationManagerAgent validation = agent as GridValidationManagerAgent;
                if (validation != null && validation.RequiredColumns == null)
                {
                    validation.RequiredColumns = RequiredColumnsName;
                }
                agent.Activate(workingSet);
            }
        }

        /// <summary>
        /// Nothing happens at EndInit, so the agents run only when Activate is called.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Agents are disposed only on an explicit dispose, not from a finalizer.
                foreach (Agent agent in _activationPipeline)
                {
                    agent.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
