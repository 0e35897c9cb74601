using System.Collections.Generic;
using UnityEngine;
using System;


public class MainLogicinGame : MonoBehaviour {
    [Header("Hit Tails")]
    public List<GameObject> Bodies;
    public enum Driction
    {
        Left,
        Rigt,
        Both      
     
    }
    public Driction MyDriction;

    #region RayCast Services 
    Transform rayOrigin;
    Transform rayTarget;

    public List<Vector3> _PathofBall = new List<Vector3>();
    List<Vector3> BallPath = new List<Vector3>();
    bool iswall;
   
  
    #endregion

    public bool IsWall {
        get {
            return iswall;
        }

        set {
            iswall = value;
        }
    }

    private void OnDrawGizmos()
    {

    }
    private void Start()
    {
        NormalizeaVector();
    }
  
    #region Methods

  
    /// <summary>
    /// Only objects whose active state differs are toggled, so objects already in the requested
    /// state are left as they are. Active state is read with activeSelf, so a body hidden
    /// only by an inactive parent still gets SetActive(false).
    /// </summary>
    public void SetAllObects(bool IsActive) {
       
        foreach (var item in Bodies) {
            if (item.activeSelf != IsActive) {
                item.SetActive(IsActive);
            }
        
        }
    }

    /// <summary>
    /// Starts as an empty delegate, so invoking it with no subscribers does nothing instead of
    /// throwing.
    /// </summary>
    public static  Action<float> acrtionchangecurve = delegate {

        return;
    };

    /// <summary>
    /// Called from Start. Only logs (1, 2, 1), magnitude about 2.449, then its unit form, about
    /// (0.408, 0.816, 0.408), magnitude 1.
    /// </summary>
    public void NormalizeaVector()
    {
        Vector3 v3 = new Vector3(1.0f, 2.0f, 1.0f);
        Debug.Log("Original Vector==" + v3);
        Debug.Log("Original Vector Magnitude==" + v3.magnitude);
        v3.Normalize();
        Debug.Log("Normalized Vector==" + v3);
        Debug.Log("Normalized Vector Magnitude==" + v3.magnitude);


    }



    #endregion

}
