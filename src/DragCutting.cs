using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragCutting : MonoBehaviour
{
}
