using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace UnityEngine {
	/// <summary>
	/// Stand-in for Unity's Resources: loads by name from the Resources folder beside the build.
	/// NAME.prefab, in Unity's YAML, gives a tree of GameObjects, of which it reads GameObject
	/// (m_Name, m_Layer, m_IsActive), Transform (m_GameObject, m_LocalPosition, m_Father),
	/// BoxCollider (m_GameObject, m_Size) and TextMesh (m_GameObject, m_Text). Any other NAME.* gives
	/// an AudioClip of that name.
	/// </summary>
	public static class Resources {
		public static Object Load(string path)  {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			string prefab = Path.Combine(folder, path + ".prefab");
			if(File.Exists(prefab))  {
				return LoadPrefab(File.ReadAllLines(prefab));
			}
			if(Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length>0)  {
				AudioClip clip = new AudioClip();
				clip.name = path;
				return clip;
			}
			return null;
		}

		/// Each document starts "--- !u!CLASS &ID" and holds "  key: value" lines. The objects are
		/// made first, then their components, then each Transform is put under its father; the one
		/// with none is the root.
		static GameObject LoadPrefab(string[] lines)  {
			List<Dictionary<string,string>> documents = new List<Dictionary<string,string>>();
			foreach(string line in lines)  {
				if(line.StartsWith("--- !u!"))  {
					string[] head = line.Substring(7).Split(" &");
					documents.Add(new Dictionary<string,string> { { "class", head[0] }, { "id", head[1] } });
				}
				else if(documents.Count>0 && line.StartsWith("  ") && line.Contains(": "))  {
					int colon = line.IndexOf(": ");
					documents[documents.Count-1][line.Substring(2, colon-2)] = line.Substring(colon+2);
				}
			}
			Dictionary<string,GameObject> objects = new Dictionary<string,GameObject>();
			Dictionary<string,Transform> transforms = new Dictionary<string,Transform>();
			foreach(Dictionary<string,string> document in documents)  {
				if(document["class"]=="1")  {
					GameObject gameObject = new GameObject(document["m_Name"], false);
					gameObject.layer = int.Parse(document["m_Layer"]);
					gameObject.SetActive(document["m_IsActive"]=="1");
					objects[document["id"]] = gameObject;
				}
			}
			foreach(Dictionary<string,string> document in documents)  {
				if(document["class"]=="4")  {
					Transform transform = objects[Numbers(document["m_GameObject"])[0]].transform;
					transform.localPosition = Vector(document["m_LocalPosition"]);
					transforms[document["id"]] = transform;
				}
				if(document["class"]=="65")  {
					objects[Numbers(document["m_GameObject"])[0]].AddComponent<BoxCollider>().size = Vector(document["m_Size"]);
				}
				if(document["class"]=="102")  {
					objects[Numbers(document["m_GameObject"])[0]].AddComponent<TextMesh>().text = document["m_Text"].Trim('"');
				}
			}
			GameObject root = null;
			foreach(Dictionary<string,string> document in documents)  {
				if(document["class"]=="4")  {
					string father = Numbers(document["m_Father"])[0];
					if(father=="0")  {
						root = transforms[document["id"]].gameObject;
					}
					else  {
						transforms[document["id"]].parent = transforms[father];
					}
				}
			}
			return root;
		}

		/// The numbers of a flow mapping such as {x: 0, y: -0.1, z: 1} or {fileID: 4}.
		static List<string> Numbers(string value)  {
			List<string> numbers = new List<string>();
			foreach(Match match in Regex.Matches(value, @"-?[0-9.]+"))  {
				numbers.Add(match.Value);
			}
			return numbers;
		}

		static Vector3 Vector(string value)  {
			List<string> numbers = Numbers(value);
			return new Vector3(float.Parse(numbers[0], CultureInfo.InvariantCulture), float.Parse(numbers[1], CultureInfo.InvariantCulture), float.Parse(numbers[2], CultureInfo.InvariantCulture));
		}
	}
}
