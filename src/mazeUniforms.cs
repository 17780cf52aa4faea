/*
 * Textures the character's six body parts at scene start from a saved camouflage choice. The
 * choice is the first of five PlayerPrefs keys that exists, checked in the order default, green,
 * city, desert, pink. With none saved, the default textures are used, the same as in the first
 * branch. maze_helm takes the set's helm texture and the other five parts take its uniform
 * texture.
 */
using UnityEngine;
public class mazeUniforms : MonoBehaviour {
	public GameObject maze_tulow;
	public GameObject maze_rekaP;
	public GameObject maze_rekaL;
	public GameObject maze_nogaP;
	public GameObject maze_nogaL;
	public GameObject maze_helm;
	/// <summary>
	/// Textures come in pairs for each camouflage, a uniform texture and a helm texture; each of
	/// the ten fields must be assigned, or that choice leaves parts with no texture.
	/// </summary>
	public Texture uniformTexture_default;
	
	public Texture helmTexture_default;
	
	public Texture uniformTexture_green;
	
	public Texture helmTexture_green;
	
	public Texture uniformTexture_city;
	
	public Texture helmTexture_city;

	public Texture uniformTexture_desert;

	public Texture helmTexture_desert;

	public Texture uniformTexture_pink;

	public Texture helmTexture_pink;
	void Start () {
		if (PlayerPrefs.HasKey("Default_Camo_Instantiate")){
			// Reading Renderer.material gives this renderer its own material instance, so the
			// change affects only this character and not other objects that share the asset
			// material.
			maze_tulow.GetComponent<Renderer>().material.mainTexture = uniformTexture_default;
			// maze_rekaL and maze_rekaP take the uniform on their second material slot. Their
			// renderers therefore need at least two materials, or the index throws. Slot 0 is left
			// unchanged.
			maze_rekaL.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_default;
			maze_rekaP.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_default;
			maze_nogaL.GetComponent<Renderer>().material.mainTexture = uniformTexture_default;
			maze_nogaP.GetComponent<Renderer>().material.mainTexture = uniformTexture_default;
			maze_helm.GetComponent<Renderer>().material.mainTexture = helmTexture_default;
		}else if (PlayerPrefs.HasKey("Green_Camo_Instantiate")){
			maze_tulow.GetComponent<Renderer>().material.mainTexture = uniformTexture_green;
			maze_rekaL.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_green;
			maze_rekaP.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_green;
			maze_nogaL.GetComponent<Renderer>().material.mainTexture = uniformTexture_green;
			maze_nogaP.GetComponent<Renderer>().material.mainTexture = uniformTexture_green;
			maze_helm.GetComponent<Renderer>().material.mainTexture = helmTexture_green;
		}else if (PlayerPrefs.HasKey("City_Camo_Instantiate")){
			maze_tulow.GetComponent<Renderer>().material.mainTexture = uniformTexture_city;
			maze_rekaL.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_city;
			maze_rekaP.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_city;
			maze_nogaL.GetComponent<Renderer>().material.mainTexture = uniformTexture_city;
			maze_nogaP.GetComponent<Renderer>().material.mainTexture = uniformTexture_city;
			maze_helm.GetComponent<Renderer>().material.mainTexture = helmTexture_city;
		}else if (PlayerPrefs.HasKey("Desert_Camo_Instantiate")){
			maze_tulow.GetComponent<Renderer>().material.mainTexture = uniformTexture_desert;
			maze_rekaL.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_desert;
			maze_rekaP.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_desert;
			maze_nogaL.GetComponent<Renderer>().material.mainTexture = uniformTexture_desert;
			maze_nogaP.GetComponent<Renderer>().material.mainTexture = uniformTexture_desert;
			maze_helm.GetComponent<Renderer>().material.mainTexture = helmTexture_desert;
		}else if (PlayerPrefs.HasKey("Pink_Camo_Instantiate")){
			maze_tulow.GetComponent<Renderer>().material.mainTexture = uniformTexture_pink;
			maze_rekaL.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_pink;
			maze_rekaP.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_pink;
			maze_nogaL.GetComponent<Renderer>().material.mainTexture = uniformTexture_pink;
			maze_nogaP.GetComponent<Renderer>().material.mainTexture = uniformTexture_pink;
			maze_helm.GetComponent<Renderer>().material.mainTexture = helmTexture_pink;
		}else{
			maze_tulow.GetComponent<Renderer>().material.mainTexture = uniformTexture_default;
			maze_rekaL.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_default;
			maze_rekaP.GetComponent<Renderer>().materials[1].mainTexture = uniformTexture_default;
			maze_nogaL.GetComponent<Renderer>().material.mainTexture = uniformTexture_default;
			maze_nogaP.GetComponent<Renderer>().material.mainTexture = uniformTexture_default;
			maze_helm.GetComponent<Renderer>().material.mainTexture = helmTexture_default;
		}
	}
}
