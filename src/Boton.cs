// The results panel buttons: back to the menu, repeat the level, go to the next one.
public enum Boton { menu, repetir, siguiente }
