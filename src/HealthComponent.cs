using UnityEngine;

/// <summary>
/// Whatever catches the player sets isCaught; the game-over screen reads it to pick the cause of death.
/// </summary>
public class HealthComponent : MonoBehaviour
{
    public bool isCaught;
}
