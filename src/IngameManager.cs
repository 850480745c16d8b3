using UnityEngine;

/// <summary>
/// The level's manager in the scene; traffic cars read the player's car from it.
/// </summary>
public class IngameManager : MonoBehaviour
{
    public static IngameManager Obj;
    public Transform _player;

    private void Awake()
    {
        Obj = this;
    }
}
