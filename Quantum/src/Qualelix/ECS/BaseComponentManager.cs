/*
 * Throttles processing to at most one run every 20 milliseconds, then drives other components
 * through the entity manager's component registry. It first runs each non-suspended required
 * component and stops if any fails. It then hands off to a single handler chosen by the registry
 * or, when there is none, runs every target component. The owners of components that succeed are
 * reported back to the registry.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Qualelix.ECS.Entities;
using Qualelix.ECS.Events;
using Qualelix.ECS.Interfaces;
using Qualelix.ECS.Managers;
using Qualelix.Utilities;

namespace Qualelix.ECS
{
    internal class BaseComponentManager : IComponent
    {
        #region Fields

        private EntityManager _entityManager;
        private Entity _privateComponentOwner;
        private ConcurrentDictionary<int, Entity> _components;
        private string _entityAction;
        private bool _entityActionUpdated;
        private string _entityActionParam;
        /// <summary>
        /// Timestamp, in the units of Util.CurrentTimeMillis, before which ProcessParams refuses to
        /// run; starting at 0 lets the first call through.
        /// </summary>
        private long _nextActionTime;

        #endregion

        #region Properties

        public EntityManager EntityManager
        {
            get => _entityManager;
            set => _entityManager = value;
        }

        public Entity PrivateComponentOwner
        {
            get => _privateComponentOwner;
            set => _privateComponentOwner = value;
        }

        public ComponentManagedType ManagedType => ComponentManagedType.Global;

        public ConcurrentDictionary<int, Entity> Components
        {
            get => _components;
            set => _components = value;
        }

        public string EntityAction
        {
            get => _entityAction;
            set => _entityAction = value;
        }

        public bool IsPersistent => false;

        public bool IsSuspended => false;

        public bool EntityActionUpdated
        {
            get => _entityActionUpdated;
            set => _entityActionUpdated = value;
        }

        public string EntityActionParam
        {
            get => _entityActionParam;
            set => _entityActionParam = value;
        }

        #endregion

        #region Constructors

        public BaseComponentManager(EntityManager manager, Entity owner)
        {
            _privateComponentOwner = owner;
            _entityManager = manager;
            _components = new ConcurrentDictionary<int, Entity>();
            _nextActionTime = 0L;
        }

        #endregion

        #region Methods

        public void ProcessEvent(ComponentEvent e)
        {
        }

        public bool ProcessParams(params object[] Params)
        {
            // Throttle.
            if (_nextActionTime > Util.CurrentTimeMillis())
            {
                return false;
            }

            // Set before any component runs, so a call that later returns false still blocks
            // repeats. A call at 1000 sets 1020; a call at 1020 passes because 1020 > 1020 is
            // false.
            _nextActionTime = Util.CurrentTimeMillis() + 20;

            // Required components run first, each one for its own owner.
            foreach (IComponent component in EntityManager.ComponentRegistry.GetRequiredComponents(this))
            {
                if (component.IsSuspended)
                    continue;

                // A failing required component aborts the whole call: targets are skipped and its
                // owner is not marked.
                if (!component.ProcessParams(null))
                    return false;

                EntityManager.ComponentRegistry.MarkProcessed(component.PrivateComponentOwner);
            }

            ICollection<IComponent> components = EntityManager.ComponentRegistry.GetTargetComponents(this);
            // When the registry picks a handler, its result is returned directly and the other
            // targets do not run.
            IComponent handler = EntityManager.ComponentRegistry.FindHandler(this, components);

            if (handler != null)
            {
                return handler.ProcessParams();
            }

            foreach (IComponent component in components)
            {
                // A false result here only skips marking that owner; the loop continues and the
                // method still returns true.
                if (component.ProcessParams())
                {
                    EntityManager.ComponentRegistry.MarkProcessed(component.PrivateComponentOwner);
                }
            }

            return true;
        }

        #endregion
    }
}
