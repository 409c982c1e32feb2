using UnityEngine;

public class Anims : MonoBehaviour
{
    public int WaterNumCounter = 1;
}
