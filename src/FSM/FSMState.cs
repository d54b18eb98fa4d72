namespace FSM
{
    /// <summary>
    /// One state of a FiniteStateMachine: the machine gives it its entity and calls Enter, Execute and Exit.
    /// </summary>
    [System.Serializable]
    public abstract class FSMState<TEntity, TStateID>
    {
        protected TEntity _entity;

        //------------------------------------------------------------------
        public abstract TStateID StateID { get; }

        //------------------------------------------------------------------
        public abstract void Enter();

        //------------------------------------------------------------------
        public abstract void Execute();

        //------------------------------------------------------------------
        public abstract void Exit();

        //------------------------------------------------------------------
        public void SetEntity(TEntity entity)
        {
            _entity = entity;
        }
    }
}
