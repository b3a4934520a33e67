using System.IO;
using UnityEngine;
using Xunit;

public class PoolTests
{
    [Fact]
    public void ReusesDespawnedObjectAndTakesBackADoubleDespawnOnce()
    {
        Engine.Reset(Path.GetTempFileName(), 1);
        Engine.Output = TextWriter.Null;
        Transform prefab = null;
        Engine.AddScene("Pool", () =>
        {
            new GameObject("Pool").AddComponent<Pool>();
            prefab = new GameObject("Shot").transform;
            prefab.gameObject.SetActive(false);
        });
        Engine.LoadScene("Pool");
        Engine.Frame();

        Transform first = Pool.instance.Spawn(prefab, new Vector3(1, 0, 2), Quaternion.identity);
        Assert.True(first.gameObject.activeSelf);
        Assert.Equal(2f, first.position.z);
        Pool.instance.Despawn(first);
        Assert.False(first.gameObject.activeSelf);
        Assert.Same(first, Pool.instance.Spawn(prefab, Vector3.zero, Quaternion.identity));

        Pool.instance.Despawn(first);
        Pool.instance.Despawn(first);
        Transform a = Pool.instance.Spawn(prefab, Vector3.zero, Quaternion.identity);
        Transform b = Pool.instance.Spawn(prefab, Vector3.zero, Quaternion.identity);
        Assert.NotSame(a, b);
    }
}
