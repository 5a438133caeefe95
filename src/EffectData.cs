/*
 * Serializable settings for one timed effect: the prefab, its time in seconds, its sorting layer
 * and order, and its position, rotation and scale. The foldout flags only hold open or closed
 * states.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;

[Serializable]
public class EffectData
{
    public bool m_bFoldoutOpen = true;
    public bool m_bTransformFoldout = true;
    public float m_fTimeSec = 0.0f;
    public GameObject m_goEffect = null;
    public bool m_bSortingFoldout = true;
    public int m_SortingLayerID = 0;
    public int m_SortingOrder = 0;
    public Vector3 m_goPos = new Vector3(0.0f, 0.0f, 0.0f);
    public Vector3 m_goRotation = new Vector3(0.0f, 0.0f, 0.0f);
    public Vector3 m_goScale = new Vector3(1.0f, 1.0f, 1.0f);
}
