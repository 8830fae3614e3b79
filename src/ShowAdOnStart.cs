/*
 * Declares a component with no fields or methods of its own.
 */
using UnityEngine;
using UnityEngine.Advertisements;



public class ShowAdOnStart : MonoBehaviour {


	

}
