using System.Linq;
using Xunit;

namespace DayCare.Tests
{
   public class AttendanceGridTests : TestDb
   {
      [Fact]
      public void GridOpensOnTheMonthsActiveClients()
      {
         AddClient("Zed", " 1 1 1 ");
         AddClient("Able", "  2    ");
         using (var host = new FormHost(From, To))
         {
            Assert.Equal(2, host.Grid.Rows.Count);
            Assert.Equal("Able", host.Grid["LastName", 0].FormattedValue);
         }
      }
   }
}
