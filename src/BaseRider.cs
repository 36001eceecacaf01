/*
 * Reads the left mouse button on every frame and does nothing else.
 */
using UnityEngine;

public class BaseRider : MonoBehaviour {

	void Start( )
	{

	}

	void Update( )
	{
		if( Input.GetMouseButton( 0 ) == true )
		{
		}
	}
}
