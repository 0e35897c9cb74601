/*
 * Jitters a transform's local position randomly around the position saved in OnEnable while
 * shakeDuration counts down, then holds it at that saved position on every frame after the
 * countdown ends.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {
		public Transform camTransform;
		public float shakeDuration ;
		public float shakeAmount = 0.7f;
		public float decreaseFactor = 1f;
		Vector3 originalPos;

		// Use this for initialization
		void Start () {

		}

		void Awake()
		{
			if (camTransform == null)
			{
				camTransform = (Transform)transform.GetComponent (typeof(Transform));
			}
		}

		void OnEnable()
		{
			originalPos = camTransform.localPosition;
		}

		// Update is called once per frame
		void Update () {
			if (shakeDuration > 0)
			{
				camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
				// With decreaseFactor 1 a shakeDuration of 0.5 lasts half a second; a factor of 2
				// halves that.
				shakeDuration -= Time.deltaTime * decreaseFactor;
			}
			else
			{
				shakeDuration = 0f;
				camTransform.localPosition = originalPos;
			}

		}
}
