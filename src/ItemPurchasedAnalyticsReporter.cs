/*
 * Sends an ItemPurchased analytics event for each PurchasedUpgrade event.
 */
using System.Collections.Generic;

public class ItemPurchasedAnalyticsReporter : AnalyticsReporter
{
    private const string ITEM_PURCHASED = "ItemPurchased";

    public ItemPurchasedAnalyticsReporter() : base(ITEM_PURCHASED)
    {
    }

    public override void Report(string strEvent, object pData)
    {
        // The payload must be an object array whose first element is the upgrade name string.
        var eData = (object[])pData;

        Report(m_strID, new Dictionary<string, object>
        {
            { "upgrade", (string)eData[0] },
        });
    }
}
