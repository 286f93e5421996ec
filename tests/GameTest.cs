using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine, with its own persistent data folder.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string m_strDataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Engine.Reset();
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", m_strDataPath);
    }

    public void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(m_strDataPath)) Directory.Delete(m_strDataPath, true);
    }
}
