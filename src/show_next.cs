/*
 * Steps through a list of objects in order. Each one takes its predecessor's place, and the
 * predecessor moves off to the left.
 */
using UnityEngine;

public class show_next : MonoBehaviour
{
	
	public int index = 0;

	public GameObject[] list;

	public bool is_next()
	{
		if (index + 1 < list.Length) {
            return true;
		} else {
            return false;
		}
	}

	public void next()
    {
        
		// Call is_next first: on the last element, index + 1 is out of range and throws.
		list[index + 1].transform.localPosition = list[index].transform.localPosition;
		list[index].transform.localPosition += ALL.newVector3(-20, 0, 0);

		index++;

	}
}
