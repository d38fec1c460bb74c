/*
 * Drives the on-screen messages: Awake hides the serialized panels, trigger zones toggle tutorial
 * text through the setters, a coroutine shows praise for three seconds, and the game-over screen
 * picks its cause-of-death text from the health component's caught flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIManager : MonoBehaviour
{
    [SerializeField] private HealthComponent healthComponent;
    [SerializeField] private DistanceChecker distanceChecker;
    [SerializeField] private GameObject positiveFeedbackText;
    [SerializeField] private GameObject GameOver;
    /// <summary>
    /// The setters fix the indices: 0 move, 1 jump, 2 and 3 power, so at least four entries are
    /// needed.
    /// </summary>
    [SerializeField] private GameObject[] tutorialText;
    /// <summary>
    /// Index 0 is shown when the player was not caught, index 1 when caught.
    /// </summary>
    [SerializeField] private GameObject[] causeOfDeath;
    
    void Awake()
    {
        positiveFeedbackText.SetActive(false);
        GameOver.SetActive(false);
        for (int i = 0; i < tutorialText.Length; i++)
        {
            tutorialText[i].SetActive(false);
        }

        for (int i = 0; i < causeOfDeath.Length; i++)
        {
            causeOfDeath[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Callers must start this with StartCoroutine; calling it directly only builds the iterator
    /// and shows nothing.
    /// </summary>
    public IEnumerator PrintPositiveFeedback()
    {
        positiveFeedbackText.SetActive(true);
        yield return new WaitForSeconds(3);
        positiveFeedbackText.SetActive(false);
    }

    public void SetMoveTutorial(bool isActive)
    {
        tutorialText[0].SetActive(isActive);
    }
    
    public void SetJumpTutorial(bool isActive)
    {
        tutorialText[1].SetActive(isActive);
    }
    
    /// <summary>
    /// The power hint spans two text objects, toggled together.
    /// </summary>
    public void SetPowerTutorial(bool isActive)
    {
        tutorialText[2].SetActive(isActive);
        tutorialText[3].SetActive(isActive);
    }

    public void ActivateGameOverScreen()
    {
        GameOver.SetActive(true);
        if(!healthComponent.isCaught) causeOfDeath[0].SetActive(true);
        else if (healthComponent.isCaught) causeOfDeath[1].SetActive(true);
    }
}
