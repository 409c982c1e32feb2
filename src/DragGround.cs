using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragGround : MonoBehaviour
{
}
