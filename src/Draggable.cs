using UnityEngine;

/// <summary>
/// On each card. GameController sets ableMove to disable on the copies laid on the table.
/// </summary>
public class Draggable : MonoBehaviour
{
    public enum AbleMove { enable, disable }
    public AbleMove ableMove;
}
