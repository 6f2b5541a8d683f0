/*
 * Chooses which kind of area to build each time GENERATE_NEW_AREA is broadcast. GenerateArea tries
 * intro, tutorial, boss, warp and siege in that order and falls back to a normal area, so the
 * first match wins and later checks are skipped. The boss, warp and siege checks compare
 * areaCounter plus one against model settings. Coin and daily challenge areas are not part of this
 * chain; their commands are only registered here to answer their own messages.
 */
using System;
using Command;
using UnityEngine;

public class GenerateAreasController : IoC.IInitialize
{
    private ICommand generateAreaCommand;
    private ICommand generateWarpAreaCommand;
    private ICommand generateIntroCommand;
    private ICommand generateTutorialCommand;
    private ICommand generateSiegeAreaCommand;
    private ICommand generateBossAreaCommand;
    
    [IoC.Inject] public ICommandFactory commandFactory {private get; set;}
    [IoC.Inject] public TutorialModel tutorialModel {private get; set;}
    [IoC.Inject] public IGenerateAreaModel generateAreaModel {private get; set;}
    [IoC.Inject] public GroundTemplatesModel groundTemplatesModel {private get; set;}

    public void OnInject()
    {
        BuildCommands();
        Messenger.AddListener("GENERATE_NEW_AREA", GenerateArea);
    }

    void BuildCommands()
    {
        generateAreaCommand = commandFactory.Build<GenerateAreaCommand>();
        generateWarpAreaCommand = commandFactory.Build<GenerateWarpAreaCommand>();
        generateIntroCommand = commandFactory.Build<GenerateIntroCommand>();
        generateTutorialCommand = commandFactory.Build<GenerateTutorialCommand>();
        generateSiegeAreaCommand = commandFactory.Build<GenerateSiegeAreaCommand>();
        generateBossAreaCommand = commandFactory.Build<GenerateBossAreaCommand>();
        
        var generateCoinAreaCommand = commandFactory.Build<GenerateCoinAreaCommand>();
        Messenger.AddListener("GENERATE_COIN_AREA", generateCoinAreaCommand.Execute);
        var generateDailyChallengeAreaCommand = commandFactory.Build<GenerateDailyChallengeAreaCommand>();
        Messenger.AddListener("GENERATE_DAILY_CHALLENGE_AREA", generateDailyChallengeAreaCommand.Execute);
    }
    
    void GenerateArea ()
    {
        bool isIntroArea = IntroArea();
        if (!isIntroArea)
        {
            bool isTutorial = TutorialArea();
            if (!isTutorial)
            {
                bool isBossArea = BossArea();
                if (!isBossArea)
                {
                    bool isWarpArea = WarpArea();
                    if (!isWarpArea)
                    {
                        bool isSiegeArea =  SiegeArea();
                        if (!isSiegeArea)
                        {
                            Area();
                        }
                    }
                }
            }
        }
    }
    
    bool IntroArea ()
    {
        // Only the first area, while areaCounter is 0, can be the intro. GenerateIntroCommand sets
        // introArea to null afterwards, so this check fails from then on.
        if (generateAreaModel.introArea != null && generateAreaModel.areaCounter == 0)
        {
            generateIntroCommand.Execute();
            return true;
        }
        return false;
    }

    bool TutorialArea ()
    {
        // tutorialStep indexes tutorialAreas, so tutorial areas stop being chosen once the step
        // reaches the list's count.
        if (tutorialModel.playTutorial && tutorialModel.tutorialStep < generateAreaModel.tutorialAreas.Count)
        {
            generateTutorialCommand.Execute();
            return true;
        }
        return false;
    }

    bool BossArea ()
    {
        var currentArea = generateAreaModel.areaCounter + 1;
        // && binds tighter than ||, so each boss needs both its area number and its own ground
        // template. For example, with displayCannonBossAtArea 10 and areaCounter 9, a cannon boss
        // template gives a boss area.
        if (currentArea == generateAreaModel.displayCannonBossAtArea && groundTemplatesModel.IsCannonBossGroundTemplate() || 
            currentArea == generateAreaModel.displayKrakenBossAtArea && groundTemplatesModel.IsKrakenBossGroundTemplate())
        {
            generateBossAreaCommand.Execute();
            return true;
        }
        return false;
    }
    
    bool WarpArea ()
    {
        if (groundTemplatesModel.GenerateNewGroundTemplate())
        {
            var currentArea = generateAreaModel.areaCounter + 1;
            var warpAreaMod = generateAreaModel.warpAreaMod;
            // With warpAreaMod 5, areas 1, 5, 10, 15 and so on are warp areas, but only when
            // GenerateNewGroundTemplate returns true.
            if (currentArea % warpAreaMod == 0 || currentArea == 1)
            {
                generateWarpAreaCommand.Execute();
                return true;
            }   
        }
        return false;
    }
    
    bool SiegeArea ()
    {
        var siegeAreaCountDown = generateAreaModel.siegeAreaMod;
        // With siegeAreaMod 4 and areaCounter 3, the next area (number 4) is a siege area, as are
        // areas 8, 12 and so on, unless an earlier check took that number. An areaCounter of 0
        // never qualifies.
        if ((generateAreaModel.areaCounter + 1) % siegeAreaCountDown == 0 && 
            generateAreaModel.areaCounter != 0)
        {               
            generateSiegeAreaCommand.Execute();
            return true;
        }
        return false;
    }
    
    void Area ()
    {    
        generateAreaCommand.Execute();
    }
}
