using UnityEngine;
using System.Linq;

/// <summary>
/// WorldMapButton resolves its LevelInfo from a scene name and edits that level's stopperStars;
/// WorldMapClouds destroys its own object on request.
/// </summary>
public class WorldMapButton : MonoBehaviour {

	private string _sceneName;

	public   string sceneName { 
		get { 
			return _sceneName;  
		}
		set {
			_sceneName = value;
			// Single throws unless exactly one level has this scene name.
			levelInfo = LevelInfoRepository.levels.Single (l => l.sceneName == _sceneName);
		}
	}

	private LevelInfo levelInfo;

	/// <summary>
	/// Works only after sceneName has been set, since levelInfo is assigned only there.
	/// </summary>
	public   int stopperStars { 
		get { 
			return levelInfo.stopperStars;  
		}
		set {
			levelInfo.stopperStars = value;
		}
	}
}

public class WorldMapClouds : MonoBehaviour {

	public	void Vanish() {
		Destroy (gameObject);
	}

}
