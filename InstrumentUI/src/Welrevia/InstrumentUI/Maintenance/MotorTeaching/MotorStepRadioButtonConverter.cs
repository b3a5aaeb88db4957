/*
 * Specializes the generic RadioButtonConverter for MoveMotorStepSize values, adding no members.
 */
namespace Welrevia.InstrumentUI.Maintenance.MotorTeaching
{
  using Welrevia.Controls;

  public class MotorStepRadioButtonConverter : RadioButtonConverter<MoveMotorStepSize>
  {
  }
}
