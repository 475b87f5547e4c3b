/*
 * Records one done flag per product id; the first AddTransition for an id is kept and later calls
 * for it are ignored.
 */
using System.Collections.Generic;

public class ProductManager : Singleton<ProductManager>
{
    public Dictionary<string, bool> TransitionsDict = new Dictionary<string, bool>();

    public void AddTransition(string pid,bool done)
    {
        if (!TransitionsDict.ContainsKey(pid))
        {
            TransitionsDict.Add(pid,done);
        }
    }

    public override bool Init()
    {
        return true;
    }

    public override void Uninit()
    {
        
    }
}
