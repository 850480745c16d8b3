using UnityEngine;

/// <summary>
/// The game's UI state in the scene; traffic cars hold still while any of its flags is set.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager Obj;
    public bool isGamePaused;
    public bool IsLevelComplete;
    public bool IsLevelFail;
    public bool isAiReached;

    private void Awake()
    {
        Obj = this;
    }
}
