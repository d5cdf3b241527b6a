/*
 * A MonoBehaviour whose only state is a public console flag.
 */
using UnityEngine;

//测试逻辑
public class TestsManager : MonoBehaviour
{
    //使用GM控制台
    public bool gameConsole = false;

    void Awake()
    {
        
    }

    //负责添加数据类
    void AddTestClasses()
    {
    }
}
