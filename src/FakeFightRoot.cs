/*
 * On Start, instantiates the scene prefab, attaches FakeFight, hands it the fighter prefab, then
 * initializes it.
 */
using UnityEngine;

public class FakeFightRoot : MonoBehaviour
{
    public GameObject scene;

    public GameObject fighter;

    void Start()
    {
        Play();
    }

    public virtual void Play()
    {
        var fakeFight = GameObject.Instantiate(scene).AddComponent<FakeFight>();
        fakeFight.testFighter = fighter;
        fakeFight.Init();
    }
}
