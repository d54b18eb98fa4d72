/*
 * Unit tests for two pieces of core logic: the state machine's order of Exit, Enter and Execute
 * calls, including a change of state asked for from inside Enter, and the field-of-view check for
 * targets placed around a transform that faces +z.
 */
using System.Collections.Generic;
using FSM;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        private class Recorder
        {
            public readonly List<string> Calls = new List<string>();
            public FiniteStateMachine<Recorder, int> Machine;
        }

        // Records its calls; on entering, asks for the state named by redirectTo, if any.
        private class RecordingState : FSMState<Recorder, int>
        {
            private readonly int _id;
            private readonly int _redirectTo;

            public RecordingState(int id, int redirectTo = -1) { _id = id; _redirectTo = redirectTo; }

            public override int StateID { get { return _id; } }
            public override void Enter()
            {
                _entity.Calls.Add("Enter" + _id);
                if(_redirectTo >= 0)
                    _entity.Machine.ChangeState(_redirectTo);
            }
            public override void Execute() { _entity.Calls.Add("Execute" + _id); }
            public override void Exit() { _entity.Calls.Add("Exit" + _id); }
        }

        [Fact]
        public void StateMachineExitsTheOldStateBeforeEnteringTheNewAndHonoursAChangeAskedInEnter()
        {
            var recorder = new Recorder();
            recorder.Machine = new FiniteStateMachine<Recorder, int>(recorder);
            recorder.Machine.Update();
            recorder.Machine.RegisterState(new RecordingState(0));
            recorder.Machine.RegisterState(new RecordingState(1, 0));
            recorder.Machine.ChangeState(0);
            recorder.Machine.ChangeState(1);
            recorder.Machine.Update();

            // Traced: ChangeState(0) gives Enter0; ChangeState(1) gives Exit0 and Enter1, whose
            // redirect then gives Exit1 and Enter0; the last Update gives Execute0. The first
            // Update comes before any state is registered and is expected to record nothing.
            Assert.Equal(new[] { "Enter0", "Exit0", "Enter1", "Exit1", "Enter0", "Execute0" }, recorder.Calls);
        }

        [Theory]
        [InlineData(0f, 10f, true)]
        [InlineData(10f, 10f, false)]
        [InlineData(0f, -10f, false)]
        public void InFOVSeesOnlyWithinHalfTheAngle(float x, float z, bool seen)
        {
            var self = new GameObject("Self").transform;
            var target = new GameObject("Target").transform;
            target.position = new Vector3(x, 0f, z);

            // Self sits at the origin with zero angles and so faces +z. Target (0,10) is 0 degrees
            // off, (10,10) is 45 and (0,-10) is 180, and only the first is expected inside half of
            // the 60-degree angle.
            Assert.Equal(seen, PG.InFOV.IsInFOVInAngles(self, target, 60f));
        }
    }
}
