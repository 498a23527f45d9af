/*
 * Points contest record whose property names match the JSON sample below. Dates are typed
 * DateTime, and the balance is decimal so that a value like 10.2 keeps its fraction.
 */
using System;

namespace ElraZo
{
    public class Loyalty
    {
            //"ContestID":53,
            //"Description":"Nome Concorso1",
            //"StartDate":"2016-07-31T00:00:00",
            //"EndDate":"2018-12-31T00:00:00",
            //"PrizeExpireDate":"2018-12-31T00:00:00",
            //"PointBalance":10.2,
            //"UserPointsID":26690

        public int ContestID { get; set; }
        public string Description { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime PrizeExpireDate { get; set; }
        public decimal PointBalance { get; set; }
        public int UserPointsID { get; set; }

    }
}
