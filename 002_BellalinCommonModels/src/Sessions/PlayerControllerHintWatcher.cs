/*
 * Keeps each player's controller-disconnected flag and controller hint in step with the connected
 * controllers. It recomputes them on every connection change and whenever the session calls
 * UpdateControllerHints. It reads the session's own player list, so slot changes made there show
 * up on the next refresh. Dispose detaches it from the input manager's event.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Sessions
{
  public sealed class PlayerControllerHintWatcher : IDisposable
  {
    private readonly IInputManager inputManager;
    private readonly List<IPlayer> players;
    private readonly bool joinInProgress;

    public PlayerControllerHintWatcher(IInputManager inputManager, List<IPlayer> players, bool joinInProgress)
    {
      this.inputManager = inputManager;
      this.inputManager.ControllerConnectionChanged += OnControllerConnectedChanged;
      this.players = players;
      this.joinInProgress = joinInProgress;
    }

    public void Dispose()
    {
      inputManager.ControllerConnectionChanged -= OnControllerConnectedChanged;
    }

    public void UpdateControllerHints()
    {
      var connectedControllers = new List<IController>(inputManager.ConnectedControllers);
      foreach (IPlayer player in players)
      {
        if(player.IsHuman)
        {
          if(connectedControllers.Contains(player.LocalController))
          {
            player.IsControllerDisconnected = false;
            connectedControllers.Remove(player.LocalController);
          }
          else if(player.LocalController.Id != ControllerId.TouchOrMouse)
          {
            player.IsControllerDisconnected = true;
          }
        }
        else
        {
          // Remove the hint completely.
          player.UpdateControllerHint(NullController.Instance, true);
        }
      }

      // Network controllers are dropped from the leftover pool, so they are never offered as
      // hints.
      for(int i = 0; i < connectedControllers.Count;)
      {
        if(connectedControllers[i].Id == ControllerId.Network)
        {
          connectedControllers.RemoveAt(i);
        }
        else
        {
          i++;
        }
      }

      // Controllers not claimed by humans are hinted in priority order: closed slots, then open
      // slots, then bot slots. Each pass uses up controllers before the next one runs.
      if(joinInProgress)
      {
        // First assign slots that were closed.
        UpdateConnectedControllers(connectedControllers, (player) => player.PlayerType == PlayerType.Closed);

        // Then assign open slots.
        UpdateConnectedControllers(connectedControllers, (player) => player.PlayerType == PlayerType.None);

        // Then assign bot slots.
        UpdateConnectedControllers(connectedControllers, (player) => player.PlayerTypeForDisplay.IsRobot());
      }
    }

    /// <summary>
    /// Gives the first remaining controller to each matching player in list order, and stops as
    /// soon as none remain.
    /// </summary>
    private void UpdateConnectedControllers(List<IController> connectedControllers, Func<IPlayer, bool> shouldHint)
    {
      foreach (IPlayer player in players)
      {
        if (connectedControllers.Count == 0)
        {
          return;
        }

        if (shouldHint(player))
        {
          player.UpdateControllerHint(connectedControllers[0]);
          connectedControllers.RemoveAt(0);
        }
      }
    }

    private void OnControllerConnectedChanged(object sender, ControllerEventArgs args)
    {
      UpdateControllerHints();
    }
  }
}
