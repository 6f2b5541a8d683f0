/*
 * Holds weekly leaderboard state. The current week, rank thresholds and scores are static fields,
 * so all instances share them. Per-week player ranks and the prize and notification flags are
 * stored through the permanent data service. Saved ranks from past weeks count as trophies, and
 * entries for currentWeek are skipped, so currentWeek must be set before saving or counting.
 */
using System.Collections.Generic;
using Backend.Shared.Model;
using IoC;

public class WeeklyScoreBoardModel
{
    [Inject]
    public IPermanentDataService permanentDataService
    {
        private get;
        set;
    }

    private static int _currentWeek;
    private static List<WeeklyScoreBoardRanks> _weeklyScoreBoardRanks;
    private static List<WeeklyScoreBoard> _scores;
    
    /// <summary>
    /// Unlike the static fields above, the leaderboard list belongs to each instance.
    /// </summary>
    private List<WeeklyScoreBoardDataAndRanks> _leaderBoard = new List<WeeklyScoreBoardDataAndRanks>();
    
    public readonly int NO_PREVIOUS_WEEK = -1;
    
    public int currentWeek
    {
        get { return _currentWeek; }
        set { _currentWeek = value; }
    }
    
    public List<WeeklyScoreBoardRanks> weeklyScoreBoardRanks
    {
        get { return _weeklyScoreBoardRanks; }
        set { _weeklyScoreBoardRanks = value; }
    }
    
    public List<WeeklyScoreBoard> scores
    {
        get { return _scores; }
        set { _scores = value; }
    }
    
    public List<WeeklyScoreBoardDataAndRanks> leaderBoard
    {
        get { return _leaderBoard; }
        set { _leaderBoard = value; }
    }
    
    public Dictionary<int, int> playerWeelyRanks
    {
        get { return permanentDataService.playerWeelyRanks; }
    }
 
    public void SaveRank(int rank)
    {
        // Stored against currentWeek, so the week must be set before the rank is saved.
        permanentDataService.SaveWeeklyRank(rank, currentWeek);
    }
    
    public bool unclaimedPrize
    {
        get { return permanentDataService.unclaimedWeeklyScorePrize; }
        set { permanentDataService.unclaimedWeeklyScorePrize = value; }
    }
    
    public bool weeklyScoreNotification {
        get { return permanentDataService.weeklyScoreNotification; }
        set { permanentDataService.weeklyScoreNotification = value; }
    }
    
    public int GetRankForPreviousWeek()
    {
        // Week 12 reads the rank saved for week 11; NO_PREVIOUS_WEEK (-1) is returned when none
        // was saved.
        int week = currentWeek - 1;
        
        if(playerWeelyRanks.ContainsKey(week))
        {
            return playerWeelyRanks[week];
        }
        return NO_PREVIOUS_WEEK;
    }
    
    public int GetRank(int score)
    {
        // Expects thresholds in descending order. A score in band i, at most entry i's rank and
        // above entry i+1's, returns entry i+1's id. With thresholds 1000, 500, 100 and ids 1, 2,
        // 3, a score of 700 returns 2 and 300 returns 3. A score above the first threshold, at or
        // below the last, or a list shorter than two returns -1.
        for(int i = 0; i < weeklyScoreBoardRanks.Count; i++)
        {
            int noRankCount = weeklyScoreBoardRanks.Count - 1;
            if(i < noRankCount)
            {
                int thisRank = weeklyScoreBoardRanks[i].rank;
                int nextRank = weeklyScoreBoardRanks[i + 1].rank;
                
                if(score <= thisRank && score > nextRank)
                {
                    return weeklyScoreBoardRanks[i + 1].id;
                }
            }
        }
        return -1;
    }
    
    /// <summary>
    /// Counts past weeks whose saved rank equals rank, skipping currentWeek.
    /// </summary>
    public int GetTrophyCountForRank(int rank)
    {
        int count = 0;
        
        foreach(KeyValuePair<int, int> pair in playerWeelyRanks)
        {
            if(pair.Key != currentWeek)
            {
                if(pair.Value == rank)
                {
                    count++;
                }
            }
        }
        
        return count;
    }
    
    /// <summary>
    /// Counts every saved week except currentWeek, whatever the rank.
    /// </summary>
    public int GetTotalTrophyCount()
    {
        int count = 0;
        
        foreach(KeyValuePair<int, int> pair in playerWeelyRanks)
        {
            if(pair.Key != currentWeek)
            {
                count++;
            }
        }
        
        return count;
    }
}
