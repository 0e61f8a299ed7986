/*
 * Keeps the mean of the last N Vector3 values pushed, updating it step by step instead of adding
 * up the whole queue again.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game
{
public class RunningAverageVector3
{
    private int valueCount;
    private Queue<Vector3> valueQueue;
    private Vector3 average;

    public RunningAverageVector3(int valueCount)
    {
        // A window below 1 becomes 1, and the average then simply follows the latest value.
        if (valueCount < 1)
        {
            valueCount = 1;
        }

        this.valueCount = valueCount;
        this.valueQueue = new Queue<Vector3>(this.valueCount);
        this.average = new Vector3();
    }

    public Vector3 Average
    {
        get
        {
            return average;
        }
    }

    public bool HasValues
    {
        get
        {
            return valueQueue.Count != 0;
        }
    }

    public Vector3 PushValue(Vector3 value)
    {
        // When the window is full, the oldest sample's share is removed, and the new value adds
        // value / valueCount below.
        if (valueQueue.Count >= valueCount)
        {
            Vector3 dequeue = valueQueue.Dequeue();
            average -= (dequeue / (float)valueCount);                        
        }
        else
        {
            // While the window is still filling, the mean of n values is rescaled for n + 1. With
            // an average of 2 from one value, pushing 4 gives 2 * 1/2 + 4/2 = 3.
            average *= valueQueue.Count / (float)(valueQueue.Count + 1);
        }

        valueQueue.Enqueue(value);
        average += (value / (float)valueQueue.Count);

        return average;
    }

    public void Reset()
    {
        valueQueue.Clear();
        average = new Vector3();
    }
}
}
