/*
 * At Start, adds a click listener to each follower's Button that logs a step of 1. Every follower
 * needs a Button component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MyScrollViewIniter : MonoBehaviour
{
    public GameObject[] followers;

    void OnClickAdd(int dir) {
        // 滚动条来一下
        Debug.Log("【OnClickAdd】滚动条来一下的滑动： " + dir);
    }

    void Start () {
        foreach(var item in followers) {
            item.GetComponent<Button>().onClick.AddListener(() => OnClickAdd(1));
        }
    }
}
