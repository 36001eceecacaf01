/*
 * Switches a set of skinned meshes to one alpha shader at construction, then toggles their
 * material colour between half and full opacity.
 */
using System.Collections.Generic;
using UnityEngine;
public class MeshTransparentController
{
    SkinnedMeshRenderer[] renderers;
    /// <summary>
    /// Caches the per-renderer material instances that renderer.material creates, so colour changes
    /// reach only these meshes.
    /// </summary>
    List<Material> materials = new List<Material>();
    public MeshTransparentController(SkinnedMeshRenderer[] m_renderers)
    {
        renderers = m_renderers;
        Init();
    }
    ~MeshTransparentController()
    {
        renderers = null;
        materials.Clear();
    }
    void Init()
    {
        foreach (SkinnedMeshRenderer renderer in renderers)
        {
            renderer.material.shader =
                Shader.Find("Toony Colors Pro 2/DownHill/AlphaShder");
            materials.Add(renderer.material);
        }
    }

    public void TransparentObject(bool check)
    {
        if (check)
        {
            foreach (var material in materials)
            {
                // Alpha 0.5 makes the mesh half transparent; RGB stays white.
                material.color = new Color(1, 1, 1, 0.5f);
            }
        }
        else
        {
            foreach (var material in materials)
            {
                material.color = new Color(1, 1, 1, 1);
            }
        }
    }
}
