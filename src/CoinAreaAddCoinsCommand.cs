/*
 * Fills the tile grid with small coins of value 1, one per whole unit at height 0, leaving a
 * one-unit border on each edge.
 */
using Command;
using IoC;
using UnityEngine;

public class CoinAreaAddCoinsCommand : ICommand
{
    [Inject]
    public TileGridModel model { private get; set; }

    public void Execute()
    {
        float startX = model.startX + 1;
        float endX = model.endX - 1;
        float startZ = model.startZ + 1;
        float endZ = model.endZ - 1;

        // With startX 0 and endX 4 the x values are 1, 2 and 3; bounds fewer than two apart give
        // no coins.
        for (float x = startX; x <= endX; x++)
        {
            for (float z = startZ; z <= endZ; z++)
            {
                Vector3 coinPosition = new Vector3(x, 0, z);

                CrateCoin(coinPosition);
            }
        }
    }

    private void CrateCoin(Vector3 coinPosition)
    {
        CoinToCreate coin;
        coin = new CoinToCreate();
        coin.pos = coinPosition;
        coin.coinType = CoinType.Small;
        coin.coinValue = 1;

        Messenger.Broadcast<CoinToCreate>("CREATE_COIN", coin);
    }
}
