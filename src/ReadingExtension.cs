/*
 * Converts a Reading's raw fields to display units. Bandwidth times 8 over 1,000,000 gives Mbps,
 * so 1,250,000 becomes 10. Latency and jitter are divided by 1000.
 */
using Jalvevan.SharedSuite.Generated;
using UnityEngine;

public static class ReadingExtension
{
    public static float AsSpeedMbps(this Reading reading)
    {
        return (8.0f * reading.m_bandwidth) / 1000000.0f;
    }

    public static float AsLatencyMS(this Reading reading)
    {
        return
            reading.m_latency / 1000.0f;
    }

    public static float AsJitterMS(this Reading reading)
    {
        return
            reading.m_jitter / 1000.0f;
    }
}
