/*
 * Shows a tutorial hint while the player stands inside this trigger zone and hides it when they
 * leave. Each zone's serialized tutorialType chooses which UIManager setter both trigger callbacks
 * call, so one component serves every hint kind.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    [SerializeField] private TutorialType tutorialType;
    [SerializeField] private UIManager uiManager;

    /// <summary>
    /// Unity calls this on every physics step during overlap, so the hint is set again each step
    /// rather than once on entry; only colliders tagged Player count.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if(other.CompareTag("Player"))
        {
            switch (tutorialType)
            {
                case TutorialType.Move:
                    uiManager.SetMoveTutorial(true);
                        break;
                case TutorialType.Jump:
                    uiManager.SetJumpTutorial(true);
                    break;
                case TutorialType.Power :
                    uiManager.SetPowerTutorial(true);
                    break;
            }
        }
    }

    /// <summary>
    /// Exit passes false to the same setter chosen on stay, so the hint this zone showed is the one
    /// hidden.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.CompareTag("Player"))
        {
            switch (tutorialType)
            {
                case TutorialType.Move:
                    uiManager.SetMoveTutorial(false);
                    break;
                case TutorialType.Jump:
                    uiManager.SetJumpTutorial(false);
                    break;
                case TutorialType.Power:
                    uiManager.SetPowerTutorial(false);
                    break;
            }
        }
    }

    public enum TutorialType
    {
        Move,
        Jump,
        Power
    }
}
