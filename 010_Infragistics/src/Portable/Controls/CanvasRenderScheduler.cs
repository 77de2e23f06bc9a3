/*
 * Batches redraw requests for a set of render targets. Schedule marks the scheduler pending once
 * and hands Refresh to the container, so repeated calls before that refresh add no work. Refresh
 * first flushes every scheduler in DependsOn so that those render before this one. It then
 * re-sorts the targets by Index if registration changed and runs three passes over all of them:
 * PreRender, Undirty and PostRender. LinkedSchedules callbacks run each time a new refresh is
 * queued.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Controls
{
    class CanvasRenderScheduler
    {
        #region Data Members
        /// <summary>
        /// True from a successful Schedule until the next Refresh; this flag is what lets repeated
        /// Schedule calls collapse into one refresh.
        /// </summary>
        private bool _scheduled;
        /// <summary>
        /// Starts true so the first refresh sorts; Register, UnRegister and SortDirty set it again.
        /// </summary>
        private bool _sortDirty = true;
        private int _scheduledId = -1;
        #endregion

        #region Constructors
        public CanvasRenderScheduler()
        {
            this.Targets = new List<ISchedulableRender>();
            this.DependsOn = new List<CanvasRenderScheduler>();
            this.LinkedSchedules = new List<Action>();
        }
        #endregion

        #region Properties

        [Weak]
        public ComponentContainer Container { get; set; }

        protected List<ISchedulableRender> Targets { get; set; }

        public List<CanvasRenderScheduler> DependsOn { get; set; }

        public List<Action> LinkedSchedules { get; set; }
        #endregion

        #region Public Methods
        public void Register(ISchedulableRender target)
        {
            _sortDirty = true;
            this.Targets.Add(target);
        }

        public void UnRegister(ISchedulableRender target)
        {
            _sortDirty = true;
            this.Targets.Remove(target);
        }

        public void Schedule()
        {
            if (!_scheduled)
            {

                _scheduled = true;

                // Without a container nothing can run Refresh, so the flag is cleared to let a
                // later Schedule try again.
                if (this.Container == null)
                {
                    _scheduled = false;
                    return;
                }
                this.Container.MakePending(Refresh);
                // Linked callbacks run only when a new refresh is queued, not on repeated Schedule
                // calls while one is pending.
                for (int i = 0; i < this.LinkedSchedules.Count; i++)
                {
                    LinkedSchedules[i]();
                }
            }
        }

        /// <summary>
        /// Both contexts are ignored; this just forwards to Schedule().
        /// </summary>
        public void Schedule(RenderingContext context1, RenderingContext context2)
        {
            this.Schedule();
        }

        /// <summary>
        /// Lets another scheduler force this one to render synchronously; it does nothing when no
        /// refresh is pending.
        /// </summary>
        public void Flush()
        {
            if (_scheduledId != -1)
            {
                _scheduledId = -1;
            }
            if (_scheduled)
            {
                this.Refresh();
            }
        }

        public void Refresh()
        {
            _scheduledId = -1;
            if (_scheduled)
            {
                // Cleared before rendering, so a Schedule call made by a target during the passes
                // queues a fresh refresh.
                _scheduled = false;
                if (DependsOn.Count > 0)
                {
                    // Dependencies render before this scheduler's own targets; a dependency with
                    // nothing pending does nothing.
                    for (int i = 0; i < DependsOn.Count; i++)
                    {
                        DependsOn[i].Flush();
                    }
                }
                if (_sortDirty)
                {
                    this.SortTargets();
                }


                this.RenderTargets();
                
            }
        }

        private void RenderTargets()
        {

            // Refresh has already cleared _scheduled, so a refresh that arrives while disabled is
            // dropped rather than deferred.
            if (IsDisabled)
            {

                return;
            }

            bool first = true;
            for (int i = 0; i < this.Targets.Count; i++)
            {
                this.Targets[i].PreRender();
            }
            for (int i = 0; i < this.Targets.Count; i++)
            {
                // Only the first target in sorted order receives true.
                this.Targets[i].Undirty(first);
                first = false;
            }


            for (int i = 0; i < this.Targets.Count; i++)
            {
                this.Targets[i].PostRender();
            }
        }

        private void SortTargets()
        {
            // Ascending by Index; List.Sort is not stable, so targets with equal Index may end up
            // in any order.
            this.Targets.Sort((ISchedulableRender o1, ISchedulableRender o2) =>
                {
                    ISchedulableRender p1 = o1;
                    ISchedulableRender p2 = o2;
                    if (p1.Index < p2.Index)
                    {
                        return -1;
                    }
                    if (p1.Index > p2.Index)
                    {
                        return 1;
                    }
                    return 0;
                });
            _sortDirty = false;
        }

        public void SortDirty()
        {
            _sortDirty = true;
        }
        #endregion

        public bool IsDisabled { get; set; }
    }
}
