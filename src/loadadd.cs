using System.Net.NetworkInformation;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class loadadd : MonoBehaviour
{
    /// <summary>
    /// Awake, not Start, so ads initialize before any script's Start runs.
    /// </summary>
    void Awake()
    {
        AdsTest.InitializAds();
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
