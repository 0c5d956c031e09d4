/* Placeholder for the Galralin permission management module's script. */
