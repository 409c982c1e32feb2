using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragPaintFront : MonoBehaviour
{
}
