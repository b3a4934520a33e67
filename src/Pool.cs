using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps spawned objects for reuse. Spawn takes an inactive instance of the prefab or makes one;
/// Despawn deactivates an object and puts it back, once however often it is called.
/// </summary>
public class Pool : MonoBehaviour
{
    public static Pool instance;

    Dictionary<Transform, List<Transform>> bosta = new Dictionary<Transform, List<Transform>>(); // prefab → kullanılmayanlar
    Dictionary<Transform, Transform> prefabi = new Dictionary<Transform, Transform>();           // nesne → prefab
    List<AudioSource> sesler = new List<AudioSource>();

    void Awake()
    {
        instance = this;
    }

    public Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation, Transform parent = null)
    {
        List<Transform> liste;
        if (!bosta.TryGetValue(prefab, out liste))
        {
            liste = new List<Transform>();
            bosta[prefab] = liste;
        }

        Transform nesne;
        if (liste.Count > 0)
        {
            nesne = liste[liste.Count - 1];
            liste.RemoveAt(liste.Count - 1);
        }
        else
        {
            nesne = Instantiate(prefab);
            prefabi[nesne] = prefab;
        }

        nesne.SetParent(parent);
        nesne.position = position;
        nesne.rotation = rotation;
        nesne.gameObject.SetActive(true);
        return nesne;
    }

    public void Despawn(Transform nesne)
    {
        // An object already back in the pool is not added a second time.
        if (!nesne.gameObject.activeSelf)
        {
            return;
        }

        nesne.gameObject.SetActive(false);

        Transform prefab;
        if (prefabi.TryGetValue(nesne, out prefab))
        {
            bosta[prefab].Add(nesne);
        }
    }

    public AudioSource SpawnAudio(AudioClip clip, Vector3 position)
    {
        AudioSource kaynak = sesler.Find(s => !s.isPlaying);
        if (kaynak == null)
        {
            kaynak = new GameObject("Pool Audio").AddComponent<AudioSource>();
            kaynak.transform.SetParent(transform);
            sesler.Add(kaynak);
        }

        kaynak.transform.position = position;
        kaynak.clip = clip;
        kaynak.volume = PlayerPrefs.GetFloat("FxLevel");
        kaynak.Play();
        return kaynak;
    }
}
