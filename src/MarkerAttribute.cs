using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method |
              AttributeTargets.Field |
              AttributeTargets.Parameter)]
internal sealed class MarkerAttribute : Attribute {
    public MarkerAttribute() {
    }
}
