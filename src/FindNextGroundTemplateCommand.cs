/*
 * Chooses the ground templates offered for the next area on FIND_NEXT_GROUND_TEMPLATES. Execute
 * clears the model's list and fills it with maxGroundTemplates distinct GroundTemplates values.
 * Area 1 gets the configured forced template. GhostShip or MermaidLagoon is forced when the next
 * area falls just before the kraken or cannon boss area, and all other areas get only random
 * picks. The first entry of the model's list is then stored as groundTemplateSelected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Command;
using IoC;

public class FindNextGroundTemplateCommand : ICommand
{
    [Inject]
    public GroundTemplatesModel groundTemplatesModel { private get; set; }

    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    public void Execute()
    {
        groundTemplatesModel.ClearNextAvailableGroundTemplates();
        // areaCounter is one below the area being prepared, so the first generated area yields
        // nextArea 1.
        int nextArea = generateAreaModel.areaCounter + 1;
        if (nextArea == 1)
        {
            ForceLocationToDisplay(groundTemplatesModel.forcedGroundTemplate);
        } 
        else if (nextArea < generateAreaModel.displayKrakenBossAtArea && nextArea + generateAreaModel.warpAreaMod > generateAreaModel.displayKrakenBossAtArea)
        {
            // Reached when the boss area lies ahead but within warpAreaMod areas: with nextArea 8,
            // warpAreaMod 3 and the kraken at 10, 8 < 10 and 11 > 10, so GhostShip is forced; at
            // nextArea 10 itself the first test fails. The kraken test runs first, so it wins when
            // both windows match.
            ForceLocationToDisplay(GroundTemplates.GhostShip);
        }
        else if (nextArea < generateAreaModel.displayCannonBossAtArea && nextArea + generateAreaModel.warpAreaMod > generateAreaModel.displayCannonBossAtArea)
        { 
            ForceLocationToDisplay(GroundTemplates.MermaidLagoon);
        }
        else
        {
            GetRandomGroundTemplates();
        }

        // Needs at least one entry in the list, so maxGroundTemplates must be positive.
        GroundTemplates ground = groundTemplatesModel.GetNextAvailableGroundTemplates()[0];
        groundTemplatesModel.groundTemplateSelected = ground;   
    }

    private void ForceLocationToDisplay(GroundTemplates locationToForce)
    {
        GroundTemplates[] groundTemplates = (GroundTemplates[])Enum.GetValues(typeof(GroundTemplates));
        List<GroundTemplates> gTemplates = new List<GroundTemplates>(groundTemplates);
        // The forced value is taken out of the candidates so that it fills only its own slot.
        gTemplates.Remove(locationToForce);
        // The forced slot is the middle index: with 5 slots it is 5 / 2 = 2, the third entry; with
        // 1 slot it is 0.
        int forcedLocationPosition = groundTemplatesModel.maxGroundTemplates / 2;
        for (int i = 0; i < groundTemplatesModel.maxGroundTemplates; i++)
        {   
            if (i == forcedLocationPosition)
            {
                groundTemplatesModel.AddNextAvailableGroundTemplate(locationToForce);
            }
            else
            {
                // Unity's integer Random.Range excludes the upper bound, so every remaining index
                // can be drawn.
                int groundTemplatePosition = UnityEngine.Random.Range(0, gTemplates.Count);
                GroundTemplates ground = gTemplates[groundTemplatePosition];
                groundTemplatesModel.AddNextAvailableGroundTemplate(ground);
                gTemplates.Remove(ground);
            }
        }
    }

    private void GetRandomGroundTemplates()
    {
        GroundTemplates[] groundTemplates = (GroundTemplates[])Enum.GetValues(typeof(GroundTemplates));
        List<GroundTemplates> gTemplates = new List<GroundTemplates>(groundTemplates);
        for (int i = 0; i < groundTemplatesModel.maxGroundTemplates; i++)
        {
            // Removing each pick keeps the entries distinct, which requires maxGroundTemplates to
            // be no more than the number of enum values.
            int groundTemplatePosition = UnityEngine.Random.Range(0, gTemplates.Count);
            GroundTemplates ground = gTemplates[groundTemplatePosition];
            groundTemplatesModel.AddNextAvailableGroundTemplate(ground);
            gTemplates.Remove(ground);
        }
    }
}
