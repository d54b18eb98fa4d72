namespace FSM
{
    using System.Collections.Generic;

    /// <summary>
    /// Runs an entity's states: keeps them by StateID, switches between them and executes the current one.
    /// </summary>
    public class FiniteStateMachine<TEntity, TStateID>
    {
        private readonly TEntity _entity;
        private readonly Dictionary<TStateID, FSMState<TEntity, TStateID>> _states = new Dictionary<TStateID, FSMState<TEntity, TStateID>>();
        private FSMState<TEntity, TStateID> _currentState;

        //------------------------------------------------------------------
        public FiniteStateMachine(TEntity entity)
        {
            _entity = entity;
        }

        //------------------------------------------------------------------
        public void RegisterState(FSMState<TEntity, TStateID> state)
        {
            state.SetEntity(_entity);
            _states[state.StateID] = state;
        }

        //------------------------------------------------------------------
        public void ChangeState(TStateID stateID)
        {
            // The new state is current before its Enter runs, so a change asked for inside Enter wins.
            if(_currentState != null)
                _currentState.Exit();

            _currentState = _states[stateID];
            _currentState.Enter();
        }

        //------------------------------------------------------------------
        public void Update()
        {
            if(_currentState != null)
                _currentState.Execute();
        }
    }
}
