namespace SharedLogic.ConcreteSharedLogic.src.Modules
{
    /// <summary>
    /// Whether the player has completed the tutorial; the tutorial completes it at its end.
    /// </summary>
    public class TutorialModule
    {
        private bool _isTutorialCompleted;

        //------------------------------------------------------------------
        public bool IsTutorialCompleted()
        {
            return _isTutorialCompleted;
        }

        //------------------------------------------------------------------
        public void CompleteTutorial()
        {
            _isTutorialCompleted = true;
        }
    }
}
