using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragConstruction : MonoBehaviour
{
}
