/*
 * Cycles one object through the materials in a Resources "Materials" folder whose names start with
 * this object's bracketed tag. Start keeps a material only when its name, up to and including the
 * first ']', equals current_object_name. NextColor and PreviousColor step an index around that
 * list and put the chosen material in slot 0. They also publish it in the static selected_texture,
 * which the confirm step reads.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChangeColorMainController : MonoBehaviour {
    public string current_object_name;
    public GameObject current_object;
    private MeshRenderer mesh_renderer;
    private Material[] mat;
    private Object[] all_textures;
    List<Material> target_textures = new List<Material>();
    private int num_of_textures;
    private int current_index;
    public static Material selected_texture;

    // Start is called before the first frame update
    void Start() {
        all_textures = Resources.LoadAll("Materials");
        foreach (Material m in all_textures) {
            if (m.name.Substring(0, m.name.IndexOf(']') + 1) == current_object_name) {
                target_textures.Add(m);
            }
        }
        num_of_textures = target_textures.Count;
        mesh_renderer = current_object.GetComponent<MeshRenderer>();
        mat = mesh_renderer.materials;
    }

    // Update is called once per frame
    void Update() {

    }

    public void NextColor() {
        if (current_object.activeSelf) {
            // Wraps forward, e.g. with 3 materials, index 2 goes to 0.
            current_index = (current_index + 1) % num_of_textures;
            mat[0] = target_textures[current_index];
            current_object.GetComponent<MeshRenderer>().materials = mat;
            selected_texture = target_textures[current_index];
        }
    }

    public void PreviousColor() {
        if (current_object.activeSelf) {
            current_index--;
            // Wraps backward, e.g. with 3 materials, index 0 drops to -1 and becomes 2.
            if (current_index < 0) {
                current_index += num_of_textures;
            }
            mat[0] = target_textures[current_index];
            current_object.GetComponent<MeshRenderer>().materials = mat;
            selected_texture = target_textures[current_index];
        }
    }


}
