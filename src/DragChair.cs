using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragChair : MonoBehaviour
{
}
