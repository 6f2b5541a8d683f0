/*
 * Describes one sale as received from the server, with a remaining time that counts down on the
 * client using Unity's real-time clock.
 */
using UnityEngine;

namespace Backend.Shared.Model
{
    public class SaleEvent
    {
        private float startTime;
        private long _timeRemaining;

        public SaleEvent()
        {
        }

        public SaleEvent(string saleType, string itemType, int amount, long timestamp, long timeRemaining)
        {
            this.saleType = saleType;
            this.itemType = itemType;
            this.amount = amount;
            this.timestamp = timestamp;
            this.timeRemaining = timeRemaining;
        }

        public string saleType { get; set; }

        public string itemType { get; set; }
        public int amount { get; set; }

        public long timestamp { get; set; }

        public long timeRemaining
        {
            get
            {
                // Each read subtracts the milliseconds since the last read or set, restarts the
                // clock and clamps the result at zero. Example: set to 5000 at 10.0 s, a read at
                // 12.5 s gives 2500, and a read again at 13.0 s gives 2000.
                int timeDifference = (int)((Time.realtimeSinceStartup - startTime) * 1000);

                startTime = Time.realtimeSinceStartup;
                _timeRemaining -= timeDifference;

                if (_timeRemaining <= 0)
                {
                    _timeRemaining = 0;
                }

                return _timeRemaining;
            }

            set
            {
                startTime = Time.realtimeSinceStartup;

                _timeRemaining = value;
            }
        }
    }
}
