/*
 * Holds a fixed list of first names built when the object is constructed and returns one at random
 * on each GenerateName call. Nothing is removed after a pick, so repeats are possible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NameGenerator : MonoBehaviour
{

    private List<String> names;

    public NameGenerator()
    {
        // Filling the list in the constructor means GenerateName works without waiting for Awake
        // or Start.
        Init();
    }

    private void Init()
    {
        names = new List<String>();

        names.Add("Jhon");
        names.Add("Lee");
        names.Add("Jack");
        names.Add("Jason");
        names.Add("Hank");
        names.Add("Juan");
        names.Add("Albert");
        names.Add("Leonardo");
        names.Add("Ben");
        names.Add("Bross");
        names.Add("Alex");
        names.Add("Vadim");
        names.Add("Rick");
        names.Add("Glenn");
        names.Add("David");
        names.Add("Ali");
        names.Add("Henry");
        names.Add("Emil");
        names.Add("Chuck");
        names.Add("Edward");
        names.Add("Hans");
        names.Add("George");
        names.Add("Douglas");
        names.Add("Frank");
        names.Add("James");
        names.Add("Daniel");
        names.Add("Eugene");
        names.Add("Joe");
        names.Add("Herbert");
        names.Add("Bill");
        names.Add("Werner");
        names.Add("Martin");
        names.Add("Heinz");
        names.Add("Gerhard");
        names.Add("Walter");
        names.Add("Kurt");
        names.Add("Jimmy");
        names.Add("Louis");
    }

    public String GenerateName()
    {
        // The int overload of Random.Range excludes its upper bound, so with 38 names i runs from
        // 0 to 37.
        var i = UnityEngine.Random.Range(0, names.Count);
        return names[i];
    }
}
