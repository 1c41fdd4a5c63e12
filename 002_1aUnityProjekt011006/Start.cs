using UnityEngine;
public static class TeesyTonesStart { public static void Main(string[] args) { } }
