using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragClassPaint : MonoBehaviour
{
}
