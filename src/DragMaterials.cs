using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragMaterials : MonoBehaviour
{
}
