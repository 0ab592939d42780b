/*
 * Counts snow particle hits. When particles from the object named "snowp" strike a "tag5" object,
 * the shared counter rises. Up to a count of 70, movement flags are set and the truck snow piece
 * at that counter is shown in scene7 or scene4, whichever is active.
 */
using UnityEngine;


public class pcolision : MonoBehaviour {
    void OnParticleCollision(GameObject other){
        Debug.Log("baherka alkafndoka");
        if(gameObject.name == "snowp"){
            Debug.Log("particles");
            print(other.name);
            if(other.tag == "tag5"){
                print("number" + GameManager.Instance.counter);
                GameManager.Instance.counter++;
                if(GameManager.Instance.counter <= 70){
                    GameManager.Instance.allowToMove = true;
                    GameManager.Instance.drivermove = true;
                    // In any other scene only the counter and the flags change.
                    if(UnityEngine.SceneManagement.SceneManager.GetActiveScene() == UnityEngine.SceneManagement.SceneManager.GetSceneByName("scene7")){ //scene7
                        scene7.instance.SnowInTruck[GameManager.Instance.counter].SetActive(true);
                    }else if(UnityEngine.SceneManagement.SceneManager.GetActiveScene() == UnityEngine.SceneManagement.SceneManager.GetSceneByName("scene4")){ //scene4
                        scene4.instance.SnowInTruck[GameManager.Instance.counter].SetActive(true);
                    }
                }
            }
        }
	}
}
