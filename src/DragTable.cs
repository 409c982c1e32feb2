using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragTable : MonoBehaviour
{
}
