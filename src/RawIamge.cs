/*
 * Declares an empty, non-component class with no fields or methods.
 */
using UnityEngine.UI;

public class RawIamge
{
    
}
