/*
 * Aims this object at m_TargetOffset every frame, in edit mode too.
 */
using UnityEngine;
[ExecuteInEditMode]
public class CameraTarget : MonoBehaviour
{
    public Transform m_TargetOffset;

    private void LateUpdate()
    {
        this.transform.LookAt(m_TargetOffset);
    }


}
