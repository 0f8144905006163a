/*
 * Keeps this object and its hierarchy alive when new scenes load.
 */
using UnityEngine;

public class XDontDestroy : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(this);
    }

    void Start()
    {
        
    }
    void Update()
    {
        
    }
}
