using UnityEngine;

/// <summary>
/// The handle's pump. Its Animator clip sends WaterNum at each stroke while WaterFilling has it
/// running; three strokes fill the bucket, then the pump stops and the bucket can be dragged
/// (BucketD). AgainBucketAl sets WaterNumCounter back to 1 for the next fill.
/// </summary>
public class Anims : MonoBehaviour
{
    public int WaterNumCounter = 1;
    void WaterNum()
    {
        WaterNumCounter++;
        if (WaterNumCounter > 3)
        {
            GameObject.Find("handle").GetComponent<Animator>().speed = 0f;
            GameObject.Find("MakingMaterials").GetComponent<MakingMaterials>().BucketD();
        }
    }
}
